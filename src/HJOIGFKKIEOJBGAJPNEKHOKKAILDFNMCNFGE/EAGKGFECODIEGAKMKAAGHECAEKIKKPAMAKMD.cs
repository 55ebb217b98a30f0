namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

    /// <summary>
    /// Builds a switch range from a placed frame and converts it to its group model (see
    /// KFGDFDONPDPBCJPOKJCEEJHOFPDGFBPCHODN).
    /// </summary>
    public interface EAGKGFECODIEGAKMKAAGHECAEKIKKPAMAKMD
    {
        SwitchRangeGroupProperties JNPIBKOOMNHKDJDFNHCIDGNAKJNKMCJDNCON(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance);

        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents INLAJGPOBCOOLFMPIKEOBGBBDHBPJENDAAEJ(FamilyInstance familyInstance);
    }
}
