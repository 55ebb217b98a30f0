using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration
{
    /// <summary>
    /// The article data of an insert's family type, as properties.
    /// </summary>
    public class FamilyInsert : ArticleFamilySymbol
    {
        public FamilyInsert(FamilySymbol familySymbol) : base(familySymbol)
        {
        }

        public string Manufacturer => GetManufacturer();
        public string ArticleType => GetArticleType();
        public string ArticleDescription => GetArticleDescription();
        public string GTIN => GetGTIN();
        public string ETIM => GetETIM();
        public string GLN => GetGLN();
        public string ManufacturerArticleNumber => GetManufacturerArticleNumber();
        public string ManufacturerURL => GetManufacturerURL();
        public string ManufacturerType => GetManufacturerType();
        public string BaseFamilyVersion => GetBaseFamilyVersion();
        public double Width => Length(ApplicationParametersNames.Width);
        public double Height => Length(ApplicationParametersNames.Height);
        public double Depth => Length(ApplicationParametersNames.Depth);
        public double RoundingRadius => Length(ApplicationParametersNames.RoundingRadius);
    }

    /// <summary>
    /// The article data of a cover's family type, as properties.
    /// </summary>
    public class CoverFamilySymbol : FamilyInsert
    {
        public CoverFamilySymbol(FamilySymbol familySymbol) : base(familySymbol)
        {
        }

        public string SeriesName => GetSeries();
        public string CoverType => Text(ApplicationParametersNames.CoverType);
        public Material MaterialId => FamilySymbol.Document?.GetElement(FamilySymbol.LookupParameter(ApplicationParametersNames.Material.Text)?.AsElementId() ?? ElementId.InvalidElementId) as Material;
        public Functions Function => (Functions)Integer(ApplicationParametersNames.Function);
        public int NumberOfRepresentation => Integer(ApplicationParametersNames.NumberOfRepresentation);
        public string StabiCADCategory => Text(ApplicationParametersNames.StabiCADCategory);
    }
}
