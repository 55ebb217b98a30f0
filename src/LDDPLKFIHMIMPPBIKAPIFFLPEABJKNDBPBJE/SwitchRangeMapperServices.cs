namespace LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE
{
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;

    /// <summary>
    /// Gives the type a configured part is placed with.
    /// </summary>
    public interface IRevitComponentManager
    {
        FamilySymbol GetFamilySymbol(string familyName, string familySymbolName);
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
    }
}
