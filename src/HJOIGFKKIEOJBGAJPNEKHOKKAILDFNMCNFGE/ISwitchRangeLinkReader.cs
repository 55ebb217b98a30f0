namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using System;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Reads the link records stored on the parts of a switch or socket frame (see
    /// SwitchRangeLinkRecords).
    /// </summary>
    public interface ISwitchRangeLinkReader
    {
        string ReadPartKind(FamilyInstance familyInstance);

        bool LacksOwnLinkRecord(FamilyInstance familyInstance);

        int ReadCoverClass(FamilyInstance familyInstance);

        string[] ReadCoverIds(FamilyInstance familyInstance);

        double ReadElementNumber(FamilyInstance familyInstance);

        string[] ReadFloorProbeIds(FamilyInstance familyInstance);

        string ReadFrameId(FamilyInstance familyInstance);

        string[] ReadInsertIds(FamilyInstance familyInstance);

        string[] ReadJunctionBoxIds(FamilyInstance familyInstance);

        string ReadParentJunctionBoxId(FamilyInstance familyInstance);

        string[] ReadMountingPlateIds(FamilyInstance familyInstance);

        string ReadRecordedUniqueId(FamilyInstance familyInstance);

        int ReadExtrusionNumber(FamilyInstance familyInstance);

        string[] ReadSpoutIds(FamilyInstance familyInstance);

        Version ReadWriterVersion(FamilyInstance familyInstance);
    }
}
