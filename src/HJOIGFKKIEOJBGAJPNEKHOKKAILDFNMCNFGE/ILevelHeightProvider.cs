namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using Autodesk.Revit.DB;

    /// <summary>
    /// Height of a fitting above its level (see LevelHeightProvider).
    /// </summary>
    public interface ILevelHeightProvider
    {
        double GetHeightAboveLevel(FamilyInstance familyInstance);
    }
}
