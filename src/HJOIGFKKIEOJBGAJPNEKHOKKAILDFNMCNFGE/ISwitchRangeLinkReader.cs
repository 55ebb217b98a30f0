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
        string OAKEKMLHFIFOOCHMODMGOLBHGNAGKCFIPLOD(FamilyInstance familyInstance);

        bool LKHAELJGCHBBNLOJLANDCMHINMFPJKANJLGH(FamilyInstance familyInstance);

        int KOCDHBMKJDGKCCCBFBPAONOIJJDHBFKCFIEO(FamilyInstance familyInstance);

        string[] PBCHMPLMGIGADKICHOJDFEBHGLNHKLNCDPEF(FamilyInstance familyInstance);

        double CPCOFLCMBNGPJPCNMIOLLNFLNABBCIIMGHGJ(FamilyInstance familyInstance);

        string[] MBMGGKJMPBFFCGINIDIDBIBJBHINMNJDAHPC(FamilyInstance familyInstance);

        string HNDKDHGCIJMGLLCGGFKBHHFAHJBEPNGGBEMG(FamilyInstance familyInstance);

        string[] HIDEIIMMONEFBHFEGGILNPCBJBMABACHONIE(FamilyInstance familyInstance);

        string[] ANKJBIFAGAHECOJIBOLGCMLPPOALPKIGKLGD(FamilyInstance familyInstance);

        string HIDIEFMBKKBNKJPJLHFHDOHPGAGKGKKPFLEB(FamilyInstance familyInstance);

        string[] DKJKLECLJMHDFALGMMLJKJGBECIDIIEEEDPJ(FamilyInstance familyInstance);

        string JLDDPJECFILGBFEBEEOKGHJPLFFEFGHDDHKI(FamilyInstance familyInstance);

        int AIDFCOENHDDACDODDNLAMCKGIIIEDGOLFKKE(FamilyInstance familyInstance);

        string[] ACOLKCDLNNFMHLDIKMEMFMJKNFINPKIEJELC(FamilyInstance familyInstance);

        Version EAGKHDGNPKMIHIEALPJDNLBECNGNHBEIMMIA(FamilyInstance familyInstance);
    }
}
