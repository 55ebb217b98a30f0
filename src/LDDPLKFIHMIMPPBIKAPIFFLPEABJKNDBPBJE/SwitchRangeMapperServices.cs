namespace LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE
{
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;

    /// <summary>
    /// What the part loaders and type updaters need to bring a configured part's family and type
    /// into the project: the feedback shown while loading, the catalogue downloads, the design
    /// add-in's conversion and the localization whose nested families a cover keeps.
    /// </summary>
    public interface IRevitComponentManager
    {
        KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.EHJAONBLLHEGEOOCANBFCAOAOKOGCAPHNNBN Feedback { get; }

        FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ.EFIIODLPNKMIPEHDOLHBINFPAOHOMAMFLDKL DownloadManager { get; }

        APLABDKMHFPAAKNMMLPEABKDALOFGNPHENJK Converter { get; }

        string Localization { get; }
    }

    public interface ISwitchRangeTrajectoryMapper
    {
    }

    /// <summary>
    /// The parts' link records (see MGICCAMAACJGCAIEKAMFAOOLPBGCAOGLDMHN): what kind each part is,
    /// and the records a placed range writes.
    /// </summary>
    public interface IModelRevitFamilyInstanceHelper : DIOPHPHBGDCKANOOBPBFILLFPDGABJMOOBHD
    {
        void Write(LFCJPAOMLPJNNLNEBMNADFDOLOCHJOIIGBKL switchRangeGroup);
    }

    public interface IRevitSwitchRangeHelper
    {
        double? GetFloorThickness(FamilyInstance familyInstance);
    }

    public interface IGapManager
    {
    }

    /// <summary>
    /// The range box's geometry (see RangeBoxGeometry): its gang faces and its geometry instance.
    /// </summary>
    public interface IDataBO : FDNFFCJKPLLJKJANKDJEPDMINLENEMGBADJB
    {
        GeometryInstance HAOCJMDJFAHBMGJDPCHJHCCCFBBAEHJBGDHD(FamilyInstance familyInstance);

        GeometryInstance GetGeometryInstance(FamilyInstance familyInstance);

        PlanarFace GetFirstPlanarFace(Document document, GeometryInstance geometryInstance, string subTypeName);

        XYZ GetFaceCenter(Face face);
    }
}
