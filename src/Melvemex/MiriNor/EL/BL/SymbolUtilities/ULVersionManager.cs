namespace Melvemex.MiriNor.EL.BL.SymbolUtilities
{
    /// <summary>
    /// The localization the add-in runs in; code that differs by country asks it here.
    /// </summary>
    public class ULVersionManager
    {
        public enum ELocalization
        {
            de,
            hu,
            nl,
            UK,
            LstAnzeigeNamen_Land_Belgien,
            LstAnzeigeNamen_Land_Schweiz
        }

        public static ULVersionManager Instance { get; } = new ULVersionManager();

        public ELocalization Localization { get; set; }
    }
}
