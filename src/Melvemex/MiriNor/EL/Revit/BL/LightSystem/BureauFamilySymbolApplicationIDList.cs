using System.Configuration;

namespace Melvemex.MiriNor.EL.Revit.BL.LightSystem
{
    /// <summary>
    /// The application ids that mark a family type as an office (bureau) catalogue product, and
    /// as an empty one. The sources hold no values: the add-in's config supplies them under these
    /// names.
    /// </summary>
    public static class BureauFamilySymbolApplicationIDList
    {
        public static string BureauFamilySymbolApplicationID => ConfigurationManager.AppSettings[nameof(BureauFamilySymbolApplicationID)] ?? string.Empty;

        public static string BureauEmptyFamilySymbolApplicationID => ConfigurationManager.AppSettings[nameof(BureauEmptyFamilySymbolApplicationID)] ?? string.Empty;
    }
}
