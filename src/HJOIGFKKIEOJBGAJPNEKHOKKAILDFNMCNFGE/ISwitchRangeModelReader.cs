namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

    /// <summary>
    /// Builds a switch range from a placed frame and converts it to its group model (see
    /// SwitchRangeModelReader).
    /// </summary>
    public interface ISwitchRangeModelReader
    {
        SwitchRangeGroupProperties ToGroupProperties(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents levelInstance);

        EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents LoadSubComponents(FamilyInstance familyInstance);
    }
}
