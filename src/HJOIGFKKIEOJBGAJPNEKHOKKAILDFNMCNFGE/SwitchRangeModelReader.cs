/*
 * Reads a switch range from a Revit model and turns it into a configurator model in two steps.
 * LoadSubComponents gathers the frame instance and its covers, inserts, junction boxes with their
 * spouts, mounting plates and floor probes. It reads them from element ids stored on the frame,
 * or, when the frame lacks its own link record, from nearby instances that point back to it. It
 * then stamps the writer version on the result. ToGroupProperties walks that aggregate gang by
 * gang and builds one or two function groups per gang, laid out on a column grid. The version read
 * in the first step is passed into the junction box, spout and insert properties built in the
 * second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;

/// <summary>
/// The three collaborators are required; the primary constructor parameters are copied into
/// readonly fields that throw ArgumentNullException at construction, so a missing dependency fails
/// there rather than on first use.
/// </summary>
public class SwitchRangeModelReader(
    ISwitchRangeLinkReader linkReader,
    IRangeBoxElementCollector rangeBoxCollector,
    IRangeBoxGeometry geometry)
    : ISwitchRangeModelReader
{
    /// <summary>
    /// Reads link records, ids, element numbers, cover classes, extrusion numbers and the writer
    /// version from family instances; every loading path and both range searches depend on it.
    /// </summary>
    private readonly ISwitchRangeLinkReader LinkReader =
        linkReader ??
        throw new ArgumentNullException(nameof(linkReader));

    /// <summary>
    /// Finds the family instances within range of a given instance; both the related-instance
    /// search and the spout search start from it.
    /// </summary>
    private readonly IRangeBoxElementCollector
        RangeBoxCollector =
            rangeBoxCollector ??
            throw new ArgumentNullException(nameof(rangeBoxCollector));

    /// <summary>
    /// Handed to every SwitchFrame built here, including the frames used only to count frames in
    /// GetRelatedFamilyInstances.
    /// </summary>
    private readonly IRangeBoxGeometry
        Geometry =
            geometry ??
            throw new ArgumentNullException(nameof(geometry));

    /// <summary>
    /// Converts LevelInstance object to a SwitchRangeGroupProperties Model
    /// </summary>
    /// <param name="levelInstance">LevelInstance from model materialized as in-memory POCO</param>
    /// <returns>Model or null</returns>
    public SwitchRangeGroupProperties ToGroupProperties(
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance)
    {
        // An invalid aggregate does not throw; it skips all work and the method returns null.
        if (levelInstance is null)
            throw new ArgumentNullException(nameof(levelInstance));
        SwitchRangeGroupProperties switchRangeGroup = null;
        if (levelInstance.IsValid)
        {
            // The frame always enters the model with quantity 1.
            var frame = new FrameProperties(levelInstance.FrameFamilyInstance.FrameFamilySymbol, 1m,
                levelInstance.FrameFamilyInstance.FamilyInstance.Symbol.Family.Name);
            // The gang count from the frame symbol sets how many gang iterations run, so each gang
            // index 0..gangCount-1 is also the distance used in the ByDistance lookups below.
            int gangCount = levelInstance.FrameFamilyInstance.FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP();
            var functionGroups = new List<FunctionGroupProperties>();
            // A junction box can span several gangs: remainingGangs counts how many following
            // gangs still belong to the box held in junctionBoxInstance. That box is reused
            // without a new lookup until the count reaches zero.
            int remainingGangs = 0;
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox junctionBoxInstance = null;
            for (int gang = 0; gang < gangCount; gang++)
            {
                JunctionBoxProperties junctionBox = null;
                if (remainingGangs > 0)
                {
                    remainingGangs--;
                }
                else
                {
                    // Example: a box found at gang 0 with ElementNumberIntegralPart 2 sets
                    // remainingGangs to 1. Gang 1 then reuses it and decrements to 0, and gang 2
                    // looks up again. A failed lookup leaves the count at 0 and the box null, so
                    // the next gang looks up again.
                    junctionBoxInstance = levelInstance.GetJunctionBoxFamilyInstanceByDistance(Convert.ToDouble(gang));
                    if (junctionBoxInstance != null) remainingGangs = junctionBoxInstance.ElementNumberIntegralPart - 1;
                }

                if (junctionBoxInstance != null)
                {
                    // A fresh JunctionBoxProperties is built for every gang the box covers; each
                    // copy receives only the spouts whose extrusion numbers belong to that gang.
                    junctionBox = new JunctionBoxProperties(
                        new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBoxSymbol(junctionBoxInstance.FamilyInstance.Symbol),
                        junctionBoxInstance.FamilyInstance.Symbol.Family.Name, junctionBoxInstance.ElementNumber, levelInstance.Version);
                    // The first argument is the gang's index within the box: 0 on the gang where
                    // the box was found, 1 on the next, and so on.
                    var extrusionNumbers = GetSpoutExtrusionNumbers(
                        junctionBoxInstance.ElementNumberIntegralPart - 1 - remainingGangs,
                        junctionBoxInstance.ElementNumberIntegralPart);
                    foreach (var spoutInstance in junctionBoxInstance.SpoutFamilyInstances)
                        if (extrusionNumbers.Contains(spoutInstance.ExtrusionNumber))
                        {
                            var spout = new SpoutProperties(
                                new
                                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.ExtrusionFamilySymbol(spoutInstance.FamilyInstance.Symbol),
                                spoutInstance.FamilyInstance.Symbol.Family.Name, spoutInstance.ExtrusionNumber, levelInstance.Version);
                            junctionBox.Spouts.Add(spout);
                        }
                }

                // Mounting plate and floor probe are looked up per gang and shared by every
                // function group of that gang; one branch below may drop the plate.
                MountingPlateProperties mountingPlate = GetMountingPlateProperties(levelInstance, gang);
                FloorProbeProperties floorProbe = GetFloorProbeProperties(levelInstance, gang);
                List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover> coverInstances =
                    levelInstance.GetCoverFamilyInstanceByDistance(Convert.ToDouble(gang));
                List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert> insertInstances =
                    levelInstance.GetInsertFamilyInstanceByDistance(Convert.ToDouble(gang));
                // Position flags of all covers and all inserts at this gang are OR-ed together, so
                // the branches below see which halves are occupied, not how many instances there
                // are.
                Positions coverPositions = Positions.None;
                foreach (var coverInstance in coverInstances) coverPositions |= (Positions)coverInstance.PositionCondition;
                Positions insertPositions = Positions.None;
                foreach (var insertInstance in insertInstances) insertPositions |= (Positions)insertInstance.PositionCondition;
                // The branches are checked in this order, so a mix that fits two cases takes the
                // earlier one. Example: covers Left and Right over a Full insert take the first
                // branch, while a Full cover over Left inserts takes the second.
                bool halfCoversOnFullInsert = (coverPositions.HasFlag(Positions.Left) || coverPositions.HasFlag(Positions.Right)) &&
                          insertPositions.HasFlag(Positions.Full);
                bool halfInsertsUnderFullCover = (insertPositions.HasFlag(Positions.Left) || insertPositions.HasFlag(Positions.Right)) &&
                         coverPositions.HasFlag(Positions.Full);
                // Full width means the covers are exactly Full and the inserts are absent, exactly
                // Full or exactly Middle. A Full cover over Left inserts never reaches this test
                // because the previous branch matches first.
                bool isFullWidth = coverPositions == Positions.Full;
                if (insertPositions != Positions.None) isFullWidth &= insertPositions == Positions.Full || insertPositions == Positions.Middle;
                // rowPosition stays 0 for every group; only columnPosition advances, by each
                // group's ColumnSpan, within one gang.
                int columnPosition = 0;
                int rowPosition = 0;
                if (halfCoversOnFullInsert)
                {
                    // One full insert is shared by two groups, one for the left half cover and one
                    // for the right.
                    InsertProperties insert = GetInsertProperties(levelInstance, gang, Positions.Full);
                    // Enum.GetValues runs in the enum's value order and only Left and Right pass
                    // the filter, so each gang yields exactly two groups here.
                    foreach (Positions position in Enum.GetValues(typeof(Positions)))
                        if (position == Positions.Left || position == Positions.Right)
                        {
                            CoverProperties cover =
                                GetCoverProperties(levelInstance, gang, position);
                            FunctionGroupProperties
                                functionGroup = CreateFunctionGroup(cover, insert, junctionBox, mountingPlate, floorProbe, gang, columnPosition, rowPosition);
                            columnPosition += functionGroup.ColumnSpan;
                            functionGroups.Add(functionGroup);
                        }
                }
                else if (halfInsertsUnderFullCover)
                {
                    foreach (Positions position in Enum.GetValues(typeof(Positions)))
                        if (position == Positions.Left || position == Positions.Right)
                        {
                            InsertProperties insert =
                                GetInsertProperties(levelInstance, gang, position);
                            // A cover is looked up only when the half insert exists. The Full
                            // cover is primary for the left group and non-primary for the right
                            // one, so the shared cover is marked primary once.
                            var cover = insert == null
                                ? null
                                : GetCoverProperties(levelInstance, gang,
                                    Positions.Full, position != Positions.Right);
                            // A cover with FunctionId 143 causes the group to get no mounting
                            // plate; a null cover keeps it, because null differs from 143.
                            bool keepMountingPlate = cover?.FunctionId != 143;
                            FunctionGroupProperties
                                functionGroup = CreateFunctionGroup(cover, insert, junctionBox,
                                    keepMountingPlate ? mountingPlate : null, floorProbe, gang, columnPosition, rowPosition);
                            columnPosition += functionGroup.ColumnSpan;
                            functionGroups.Add(functionGroup);
                        }
                }
                else if (isFullWidth)
                {
                    // The insert lookup receives Middle and Full combined, as both count as
                    // full-width inserts in the test above.
                    InsertProperties insert = GetInsertProperties(levelInstance, gang,
                        Positions.Middle | Positions.Full);
                    CoverProperties cover = GetCoverProperties(levelInstance, gang,
                        Positions.Full, true);
                    FunctionGroupProperties
                        functionGroup = CreateFunctionGroup(cover, insert, junctionBox, mountingPlate, floorProbe, gang, columnPosition, rowPosition);
                    functionGroups.Add(functionGroup);
                }
                else
                {
                    // Any other mix, including gangs with no covers or inserts at all, yields a
                    // left and a right group. Each looks up its own insert and cover, and either
                    // may be null.
                    foreach (Positions position in Enum.GetValues(typeof(Positions)))
                        if (position == Positions.Left || position == Positions.Right)
                        {
                            InsertProperties insert = GetInsertProperties(levelInstance, gang, position);
                            CoverProperties cover = GetCoverProperties(levelInstance, gang, position);
                            FunctionGroupProperties
                                functionGroup = CreateFunctionGroup(cover, insert, junctionBox, mountingPlate, floorProbe, gang, columnPosition, rowPosition);
                            columnPosition += functionGroup.ColumnSpan;
                            functionGroups.Add(functionGroup);
                        }
                }
            }

            // A frame counts as hosted only when its family is not work-plane based and the
            // instance has a host.
            bool isHosted = !MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyTraits
                         .IsWorkPlaneBased(levelInstance.FrameFamilyInstance.FamilyInstance.Symbol.Family) &&
                     levelInstance.FrameFamilyInstance.FamilyInstance.Host != null;
            double elevation;
            // An instance placed on a work plane overrides the test above: it is always reported
            // as hosted, with elevation 0, and GetElevation is not called.
            if (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools
                    .IsOnWorkPlane(levelInstance.FrameFamilyInstance.FamilyInstance))
            {
                elevation = 0.0;
                isHosted = true;
            }
            else
            {
                elevation = GetElevation(levelInstance.FrameFamilyInstance
                    .FamilyInstance);
            }

            switchRangeGroup = new SwitchRangeGroupProperties(frame, functionGroups, elevation, isHosted);
        }

        return switchRangeGroup;
    }

    /// <summary>
    /// Returns the LevelInstance of an Autodesk Revit switch range Family Instance
    /// </summary>
    /// <param name="familyInstance">Switch range FamilyInstance from Revit</param>
    /// <returns>LevelInstance object fully loaded</returns>
    /// <exception cref="ArgumentNullException">Raised when no family instance is given</exception>
    public EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents LoadSubComponents(FamilyInstance familyInstance)
    {
        if (familyInstance is null)
            throw new ArgumentNullException(nameof(familyInstance));
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance;
        // Instances without their own link record are rebuilt by searching around them; all others
        // are read from the ids they store.
        if (LinkReader.LacksOwnLinkRecord(familyInstance))
            levelInstance = LoadFromRelatedInstances(familyInstance);
        else
            levelInstance = LoadFromStoredIds(familyInstance);
        // If the version cannot be read for any reason, it falls back to version 0.0 instead of
        // failing the load.
        try
        {
            // The version is set only after loading, because the loaders never read it;
            // ToGroupProperties passes it to the property objects it builds.
            levelInstance.Version = LinkReader.ReadWriterVersion(familyInstance);
        }
        catch
        {
            levelInstance.Version = new Version(0, 0);
        }

        return levelInstance;
    }

    /// <summary>
    /// Returns the LevelInstance of an Autodesk Revit switch range Family Instance,
    /// built from the family instances related to it
    /// </summary>
    /// <param name="familyInstance">Switch range FamilyInstance from Revit</param>
    /// <returns>LevelInstance object fully loaded</returns>
    private EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents LoadFromRelatedInstances(
        FamilyInstance familyInstance)
    {
        // The frame wrapper is created first because each cover, insert, mounting plate and floor
        // probe wrapper receives it, and its FrameGangWidthThickness.
        var frameInstance = new
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(familyInstance, LinkReader,
                Geometry);
        var levelInstance = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents(frameInstance);
        List<FamilyInstance>
            relatedInstances = GetRelatedFamilyInstances(familyInstance);
        // Junction boxes receive the frame's location in millimetres instead of the frame wrapper.
        XYZ location = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools
            .GetLocationInMillimeters(familyInstance);
        // Each related instance is tried as a cover, then as an insert, then as the other kinds;
        // the first valid cover or insert ends the tests for that instance.
        foreach (FamilyInstance related in relatedInstances)
        {
            var cover =
                new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover(related, LinkReader, frameInstance,
                        LinkReader.ReadElementNumber(related),
                        (CoverClassType)LinkReader.ReadCoverClass(related), frameInstance.FrameGangWidthThickness);
            if (cover.IsValid)
            {
                levelInstance.CoverFamilyInstances.Add(cover);
            }
            else
            {
                var insert =
                    new
                        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert(related, LinkReader, frameInstance,
                            LinkReader.ReadElementNumber(related),
                            frameInstance.FrameGangWidthThickness);
                if (insert.IsValid)
                {
                    levelInstance.InsertFamilyInstances.Add(insert);
                }
                else
                {
                    // Junction box, mounting plate and floor probe are each tested independently
                    // once cover and insert fail, so one instance can be added to more than one of
                    // these lists.
                    var junctionBox =
                        new
                            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox(related, LinkReader, location,
                                LinkReader.ReadElementNumber(related),
                                frameInstance.FrameGangWidthThickness);
                    if (junctionBox.IsValid)
                    {
                        levelInstance.JunctionBoxFamilyInstances.Add(junctionBox);
                        // Spout candidates must both name this junction box as their parent,
                        // through GetSpoutFamilyInstances, and be hosted by it, matched by
                        // UniqueId.
                        foreach (FamilyInstance
                            spoutCandidate in GetSpoutFamilyInstances(junctionBox.FamilyInstance))
                        {
                            var spout = new
                                EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion(spoutCandidate, LinkReader);
                            if (spout.IsValid)
                                if (spoutCandidate.Host?.UniqueId == related.UniqueId)
                                {
                                    // The extrusion number is read only for accepted spouts;
                                    // ToGroupProperties later matches it against
                                    // GetSpoutExtrusionNumbers.
                                    spout.ExtrusionNumber =
                                        LinkReader.ReadExtrusionNumber(spoutCandidate);
                                    junctionBox.SpoutFamilyInstances.Add(spout);
                                }
                        }
                    }

                    var mountingPlate =
                        new
                            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchMountingPlate(related, LinkReader, frameInstance);
                    if (mountingPlate.IsValid)
                        levelInstance.MountingPlateFamilyInstances.Add(mountingPlate);
                    var floorProbe =
                        new
                            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbe(related, LinkReader, frameInstance);
                    if (floorProbe.IsValid)
                        levelInstance.FloorProbeFamilyInstanceByDistance.Add(floorProbe);
                }
            }
        }

        return levelInstance;
    }

    /// <summary>
    /// Returns the LevelInstance of an Autodesk Revit switch range Family Instance,
    /// built from the element ids stored on it
    /// </summary>
    /// <param name="familyInstance">Switch range FamilyInstance from Revit</param>
    /// <returns>LevelInstance with its component instances</returns>
    private EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents LoadFromStoredIds(FamilyInstance familyInstance)
    {
        var frameInstance = new
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(familyInstance, LinkReader, Geometry);
        var levelInstance = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents(frameInstance);

        // All stored id lists are read up front from the frame; every id is resolved through the
        // frame's own Document.
        string[] insertIds = LinkReader.ReadInsertIds(familyInstance);
        string[] coverIds = LinkReader.ReadCoverIds(familyInstance);
        string[] junctionBoxIds = LinkReader.ReadJunctionBoxIds(familyInstance);
        string[] mountingPlateIds = LinkReader.ReadMountingPlateIds(familyInstance);
        string[] floorProbeIds = LinkReader.ReadFloorProbeIds(familyInstance);
        XYZ location = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools
            .GetLocationInMillimeters(familyInstance);
        // Ids that do not resolve to a FamilyInstance are skipped. Unlike the search path, the
        // wrappers built here are added without an IsValid check.
        foreach (var coverId in coverIds)
            if (familyInstance.Document.GetElement(coverId) is FamilyInstance cover)
                levelInstance.CoverFamilyInstances.Add(
                    new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover(cover, LinkReader, frameInstance,
                        LinkReader.ReadElementNumber(cover),
                        (CoverClassType)LinkReader.ReadCoverClass(cover), frameInstance.FrameGangWidthThickness));
        foreach (var insertId in insertIds)
            if (familyInstance.Document.GetElement(insertId) is FamilyInstance insert)
                levelInstance.InsertFamilyInstances.Add(
                    new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert(insert, LinkReader, frameInstance,
                        LinkReader.ReadElementNumber(insert),
                        frameInstance.FrameGangWidthThickness));
        foreach (var junctionBoxId in junctionBoxIds)
            if (familyInstance.Document.GetElement(junctionBoxId) is FamilyInstance junctionBox)
            {
                var junctionBoxInstance =
                    new
                        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox(junctionBox, LinkReader, location,
                            LinkReader.ReadElementNumber(junctionBox),
                            frameInstance.FrameGangWidthThickness);
                // Spout ids are read from each junction box, not from the frame, and each spout
                // receives its extrusion number as it is created.
                foreach (var spoutId in LinkReader.ReadSpoutIds(junctionBox))
                    if (familyInstance.Document.GetElement(spoutId) is FamilyInstance spout)
                        junctionBoxInstance.SpoutFamilyInstances.Add(new
                            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion(spout, LinkReader)
                            { ExtrusionNumber = LinkReader.ReadExtrusionNumber(spout) });
                levelInstance.JunctionBoxFamilyInstances.Add(junctionBoxInstance);
            }

        foreach (var mountingPlateId in mountingPlateIds)
            if (familyInstance.Document.GetElement(mountingPlateId) is FamilyInstance mountingPlate)
                levelInstance.MountingPlateFamilyInstances.Add(new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchMountingPlate(mountingPlate, LinkReader, frameInstance));
        foreach (var floorProbeId in floorProbeIds)
            if (familyInstance.Document.GetElement(floorProbeId) is FamilyInstance floorProbe)
                levelInstance.FloorProbeFamilyInstances.Add(new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbe(floorProbe, LinkReader, frameInstance));
        return levelInstance;
    }

    /// <summary>
    /// Returns the <see cref="CoverProperties"/> object for given gang and position
    /// </summary>
    /// <param name="levelInstance">LevelInstance holding the cover instances</param>
    /// <param name="gang">Index of the gang</param>
    /// <param name="position">Position within the gang</param>
    /// <param name="isPrimary">Type bool value passed to the cover</param>
    /// <returns><see cref="CoverProperties"/> instance or null</returns>
    private CoverProperties GetCoverProperties(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance, int gang,
        Positions position, bool isPrimary = true)
    {
        CoverProperties cover = null;
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover coverInstance =
            levelInstance.GetCoverFamilyInstanceByDistanceAndPosition(gang, position);
        if (coverInstance != null)
        {
            var symbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCoverSymbol(coverInstance.FamilyInstance.Symbol);
            // A cover without an annotation parameter always counts as annotated; with the
            // parameter, only a nonzero Annotation does.
            bool hasAnnotation = !coverInstance.HasAnnotationParameter || coverInstance.Annotation != 0;
            cover = new CoverProperties(symbol, coverInstance, hasAnnotation, isPrimary);
        }

        return cover;
    }

    /// <summary>
    /// Returns the FloorProbeProperties for given gang,
    /// loaded in LevelInstance instance
    /// </summary>
    /// <param name="levelInstance">Instance of LevelInstance class</param>
    /// <param name="gang">Index of the gang</param>
    /// <returns>FloorProbeProperties instance or null</returns>
    private FloorProbeProperties GetFloorProbeProperties(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance, int gang)
    {
        FloorProbeProperties floorProbe = null;
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbe
            floorProbeInstance = levelInstance.GetFloorProbeFamilyInstanceByDistanceAndPosition(Convert.ToDouble(gang));
        if (floorProbeInstance != null)
            floorProbe = new FloorProbeProperties(
                new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbeSymbol(floorProbeInstance.FamilyInstance.Symbol),
                floorProbeInstance);
        return floorProbe;
    }

    /// <summary>
    /// Returns a FunctionGroupProperties Instance
    /// </summary>
    /// <param name="cover">CoverProperty instance</param>
    /// <param name="insert">InsertProperty instance</param>
    /// <param name="junctionBox">JunctionBoxProperty instance</param>
    /// <param name="mountingPlate">MountingPlateProperty instance</param>
    /// <param name="floorProbe">FloorProbeProperty instance</param>
    /// <param name="gang">Index as integer</param>
    /// <param name="columnPosition">Column position</param>
    /// <param name="rowPosition">Row position</param>
    /// <returns>FunctionGroupProperty instance</returns>
    private FunctionGroupProperties CreateFunctionGroup(CoverProperties cover, InsertProperties insert,
        JunctionBoxProperties junctionBox, MountingPlateProperties mountingPlate, FloorProbeProperties floorProbe, int gang, int columnPosition, int rowPosition)
    {
        // RowSpan is always 2, and ColumnSpan comes from the smaller of the cover and insert
        // sizes. With positions advancing by span, the groups of one gang sit side by side on a
        // grid with two units per full element.
        return new FunctionGroupProperties(cover, insert, junctionBox, mountingPlate, floorProbe)
            {
                GangNumber = gang,
                ColumnSpan = CalculateColumnSpan(cover, insert),
                RowSpan = 2,
                ColumnPosition = columnPosition,
                RowPosition = rowPosition
            };
    }

    /// <summary>
    /// Returns an InsertProperties Object for given gang and position
    /// </summary>
    /// <param name="levelInstance">LevelInstance as aggregation of revit family instances</param>
    /// <param name="gang">Index of the gang</param>
    /// <param name="position">Position within the gang</param>
    /// <returns>Instance of <see cref="InsertProperties"/> or null</returns>
    private InsertProperties GetInsertProperties(
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance, int gang, Positions position)
    {
        // Unlike the mounting plate and floor probe lookups, this one matches on the gang index
        // and a position flag.
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert insertInstance = levelInstance.GetInsertFamilyInstanceByDistanceAndPosition(gang, position);
        InsertProperties insert = null;
        if (insertInstance != null)
            insert = new InsertProperties(
                new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsertSymbol(insertInstance.FamilyInstance.Symbol), insertInstance, levelInstance.Version);
        return insert;
    }

    /// <summary>
    /// Returns a MountingPlateProperties Object for given gang
    /// </summary>
    /// <param name="levelInstance">LevelInstance as aggregation of revit family instances</param>
    /// <param name="gang">Index of the gang</param>
    /// <returns>Instance of <see cref="MountingPlateProperties"/> or null</returns>
    private MountingPlateProperties GetMountingPlateProperties(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance,
        int gang)
    {
        MountingPlateProperties mountingPlate = null;
        // Like the floor probe, the plate is found by gang distance alone.
        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchMountingPlate mountingPlateInstance = levelInstance.GetMountingPlateFamilyInstanceByDistanceAndPosition(Convert.ToDouble(gang));
        if (mountingPlateInstance != null)
            mountingPlate = new MountingPlateProperties(
                new
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.MountingPlateSymbol(mountingPlateInstance.FamilyInstance.Symbol), mountingPlateInstance);
        return mountingPlate;
    }

    /// <summary>
    /// Returns all FamilyInstance objects related to the Revit FamilyInstance
    /// that belong to the same group
    /// </summary>
    /// <param name="familyInstance">FamilyInstance</param>
    /// <returns>List of FamilyInstance objects</returns>
    /// <exception>Raised when more than one frame is found</exception>
    private List<FamilyInstance> GetRelatedFamilyInstances(FamilyInstance familyInstance)
    {
        // The range search can return instances of neighbouring ranges; only instances without
        // their own link record are kept.
        List<FamilyInstance> relatedInstances = RangeBoxCollector.GetFamilyInstancesInRange(familyInstance).ToList();
        relatedInstances.RemoveAll(item => !LinkReader.LacksOwnLinkRecord(item));
        int frameCount = 0;
        // Valid frames are counted before the group filter below, so a second frame anywhere in
        // range throws MessageCodeException as soon as the count reaches 2, even if it belongs to
        // another group.
        foreach (var related in relatedInstances)
        {
            if (new
                EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame(related, LinkReader, Geometry)
                .IsValid)
                frameCount++;
            if (frameCount > 1)
                throw new FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC.MessageCodeException(1397883045);
        }

        string
            groupId = LinkReader.ReadRecordedUniqueId(familyInstance);
        // Only instances whose stored frame id equals the frame's recorded unique id are kept; the
        // match ignores case.
        relatedInstances.RemoveAll(item =>
            !string.Equals(groupId, LinkReader.ReadFrameId(item),
                StringComparison.OrdinalIgnoreCase));
        return relatedInstances;
    }

    /// <summary>
    /// Returns all FamilyInstance objects related to the Revit FamilyInstance
    /// that belong to its junction box
    /// </summary>
    /// <param name="familyInstance">FamilyInstance</param>
    /// <returns>List of FamilyInstance objects</returns>
    private List<FamilyInstance> GetSpoutFamilyInstances(FamilyInstance familyInstance)
    {
        // Same two filters as GetRelatedFamilyInstances, but around the junction box, matching the
        // parent junction box id, and with no frame count check.
        List<FamilyInstance> relatedInstances = RangeBoxCollector.GetFamilyInstancesInRange(familyInstance).ToList();
        relatedInstances.RemoveAll(item => !LinkReader.LacksOwnLinkRecord(item));
        string
            groupId = LinkReader.ReadRecordedUniqueId(familyInstance);
        relatedInstances.RemoveAll(item =>
            !string.Equals(groupId,
                LinkReader.ReadParentJunctionBoxId(item),
                StringComparison.OrdinalIgnoreCase));
        return relatedInstances;
    }

    /// <summary>
    /// Calculates the size of a FunctionGroup from coverproperty with an insertproperty
    /// </summary>
    /// <param name="cover">CoverProperty object</param>
    /// <param name="insert">InsertProperty object</param>
    /// <returns>Integer as size</returns>
    private int CalculateColumnSpan(CoverProperties cover, InsertProperties insert)
    {
        // The size starts at 1.0 when both parts are null; otherwise it is the cover's size,
        // lowered to the insert's when that is smaller. Example: cover 1.0 and insert 0.5 give a
        // span of 1; no cover and no insert give 2. The cast truncates, so 0.75 also gives 1.
        double size = 1.0;
        if (cover != null)
            size = cover.ElementSize;
        if (insert != null)
            size = insert.ElementSize < size ? insert.ElementSize : size;
        return (int)(2.0 * size);
    }

    /// <summary>
    /// Reads the elevation parameter of the family instance
    /// as a double
    /// </summary>
    /// <param name="familyInstance">Instance of <see cref="FamilyInstance"/> type</param>
    /// <returns>Type double value converted by the unit utility</returns>
    private double GetElevation(FamilyInstance familyInstance)
    {
        Parameter parameter;
        // Hosted and unhosted instances read different built-in parameters, chosen by
        // FamilyInstanceTools.IsHosted and not by the isHosted flag computed in ToGroupProperties.
        if
            (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsHosted(
                familyInstance))
            parameter = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetParameter(
                familyInstance, (BuiltInParameter)(-1001360));
        else
            parameter = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetParameter(
                familyInstance, (BuiltInParameter)(-1001364));
        // Revit stores lengths in feet internally; the returned elevation is in millimetres, like
        // the locations used elsewhere here.
        return DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(parameter.AsDouble());
    }

    /// <summary>
    /// Lists the extrusion numbers of the spouts that belong to one gang of a junction box. offset
    /// is the gang's index within the box, and gangCount is the box's ElementNumberIntegralPart.
    /// Unused slots stay null.
    /// </summary>
    private int?[] GetSpoutExtrusionNumbers(int offset, int gangCount)
    {
        // Nine slots. Example with gangCount 2 and offset 0: {1, null, null, null, 7, 8, 9, 10,
        // 11}. With offset 1: {2, 3, 4, 5, 6, null, null, null, 12}.
        int?[] numbers = new int?[9];
        int first = offset + 1;
        int count = gangCount;
        numbers[0] = first;
        // Slots 1-3 are filled only when gangCount is not above offset + 1, which for a box's own
        // gangs means its last gang; their values run on from gangCount + 1.
        numbers[1] = count <= first ? gangCount + 1 : null;
        numbers[2] = count <= first ? numbers[1] + 1 : null;
        numbers[3] = count <= first ? numbers[2] + 1 : null;
        // Slots 5-7 are filled only on the box's first gang (offset 0) and run on from slot 4.
        numbers[4] = 3 + gangCount + gangCount - first + 1;
        numbers[5] = offset != 0 ? null : numbers[4] + 1;
        numbers[6] = offset != 0 ? null : numbers[5] + 1;
        numbers[7] = offset != 0 ? null : numbers[6] + 1;
        numbers[8] = 2 * count + 6 + first;
        return numbers;
    }
}
