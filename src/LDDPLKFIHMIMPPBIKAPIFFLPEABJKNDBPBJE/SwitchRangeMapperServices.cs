namespace LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE
{
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;

    /// <summary>
    /// The feedback shown while the parts' families load (the part loaders' EHJAON…).
    /// </summary>
    public interface IRevitComponentManager : KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.IPartLoaderFeedback
    {
    }

    /// <summary>
    /// The catalogue downloads of the parts' family files (the part loaders' EFIIOD…).
    /// </summary>
    public interface ISwitchRangeTrajectoryMapper : FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.IPartFamilyDownloads
    {
    }

    /// <summary>
    /// The parts' link records (see SwitchRangeLinkRecords): what kind each part is,
    /// and the records a placed range writes.
    /// </summary>
    public interface IModelRevitFamilyInstanceHelper : ISwitchRangeLinkReader
    {
        void Write(SwitchRangeSubComponents switchRangeGroup);
    }

    public interface IRevitSwitchRangeHelper
    {
        double? GetFloorThickness(FamilyInstance familyInstance);
    }

    /// <summary>
    /// The design add-in's conversion of loaded part types (APLABD…).
    /// </summary>
    public interface IGapManager : IScadFamilyConverter
    {
    }

    /// <summary>
    /// The range box's geometry (see RangeBoxGeometry): its gang faces and its geometry instance.
    /// </summary>
    public interface IDataBO : IRangeBoxGeometry
    {
        GeometryInstance HAOCJMDJFAHBMGJDPCHJHCCCFBBAEHJBGDHD(FamilyInstance familyInstance);

        GeometryInstance GetGeometryInstance(FamilyInstance familyInstance);

        PlanarFace GetFirstPlanarFace(Document document, GeometryInstance geometryInstance, string subTypeName);

        XYZ GetFaceCenter(Face face);
    }
}
