using System;
using Autodesk.Revit.DB;
using FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL;
using GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG;
using Melvemex.SwitchRangeConfigurator.Revit.Units;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;

namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// Base of the symbol wrappers: reads the type values the part wrappers compare and measure with.
    /// Each key is named after the member that reads it.
    /// </summary>
    public class SwitchPartSymbol
    {
        private static readonly NamedParameterKey AngleKey = new NamedParameterKey(nameof(FGEKIKKJNDKBPMJIMJKMANNDJAEIDNBCNDMM));
        private static readonly NamedParameterKey DescriptionCountKey = new NamedParameterKey(nameof(JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK));
        private static readonly NamedParameterKey RotationUKey = new NamedParameterKey(nameof(GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN));
        private static readonly NamedParameterKey RotationVKey = new NamedParameterKey(nameof(LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN));
        private static readonly NamedParameterKey VersionKey = new NamedParameterKey(nameof(DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA));

        public SwitchPartSymbol(FamilySymbol familySymbol)
        {
            FamilySymbol = familySymbol ?? throw new ArgumentNullException(nameof(familySymbol));
        }

        public FamilySymbol FamilySymbol { get; }

        public Document Document => FamilySymbol.Document;

        /// <summary>The type's code; blank when the type carries none.</summary>
        public string GetCode() => FamilySymbol.get_Parameter(SwitchRangeSharedParameters.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB.Guid)?.AsString();

        /// <summary>Two types match when their codes are equal.</summary>
        public bool Matches(SwitchPartSymbol other) => other != null && string.Equals(GetCode(), other.GetCode(), StringComparison.Ordinal);

        /// <summary>The size a subclass compares its type by; 0 where the type has none.</summary>
        public virtual double GetSize() => 0;

        public bool SizeMatches(SwitchPartSymbol other) => other != null && Math.Abs(GetSize() - other.GetSize()) < 0.01;

        /// <summary>The type's angle in radians.</summary>
        public double FGEKIKKJNDKBPMJIMJKMANNDJAEIDNBCNDMM() => ElementParameters.GetParameter(FamilySymbol, AngleKey)?.AsDouble() ?? 0;

        /// <summary>The count of descriptions the gang numbers are spread over.</summary>
        public double JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK() => ElementParameters.GetParameter(FamilySymbol, DescriptionCountKey)?.AsDouble() ?? 0;

        /// <summary>
        /// The type updaters' writers below fill the type's catalogue data, which the configurator's
        /// models read back (ArticleFamilySymbol); lengths go in Revit's internal unit. A parameter
        /// the type lacks is skipped.
        /// </summary>
        public void SetManufacturer(string manufacturer) => Set(ApplicationParametersNames.Manufacturer, manufacturer);

        public void SetSeries(string series) => Set(ApplicationParametersNames.Series, series);

        public void OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(string articleType) => Set(ApplicationParametersNames.ArticleType, articleType);

        public void IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(string articleType) => Set(ApplicationParametersNames.ArticleType, articleType);

        public void SetArticleDescription(string articleDescription) => Set(ApplicationParametersNames.ArticleDescription, articleDescription);

        /// <summary>The description the switch type's own reader takes (its description parameter).</summary>
        public void SetTypeDescription(string description) => FamilySymbol.get_Parameter(SwitchRangeSharedParameters.JFIHKOIBBDFJEGBAIFOHJHPPGHLIPNCDLALL.Guid)?.Set(description);

        public void SetGtin(string gtin) => Set(ApplicationParametersNames.GTIN, gtin);

        public void SetGln(string gln) => Set(ApplicationParametersNames.GLN, gln);

        public void SetEtim(string etim) => Set(ApplicationParametersNames.ETIM, etim);

        public void SetManufacturerArticleNumber(string manufacturerArticleNumber) => Set(ApplicationParametersNames.ManufacturerArticleNo, manufacturerArticleNumber);

        public void SetManufacturerUrl(string manufacturerUrl) => Set(ApplicationParametersNames.ManufacturerURL, manufacturerUrl);

        public void SetManufacturerType(string manufacturerType) => Set(ApplicationParametersNames.ManufacturerType, manufacturerType);

        public void SetCoverType(string coverType) => Set(ApplicationParametersNames.CoverType, coverType);

        public void SetFunctionParameter(int function) => FamilySymbol.LookupParameter(ApplicationParametersNames.Function.Text)?.Set(function);

        public void SetNumberOfRepresentation(int numberOfRepresentation) => FamilySymbol.LookupParameter(ApplicationParametersNames.NumberOfRepresentation.Text)?.Set(numberOfRepresentation);

        public void SetMaterial(Material material) => FamilySymbol.LookupParameter(ApplicationParametersNames.Material.Text)?.Set(material?.Id ?? ElementId.InvalidElementId);

        public void SetWidth(double width) => SetLength(ApplicationParametersNames.Width, width);

        public void SetHeight(double height) => SetLength(ApplicationParametersNames.Height, height);

        public void SetDepth(double depth) => SetLength(ApplicationParametersNames.Depth, depth);

        public void SetRoundingRadius(double roundingRadius) => SetLength(ApplicationParametersNames.RoundingRadius, roundingRadius);

        /// <summary>The type's turns in radians; the last is the angle read above.</summary>
        public void GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN(double angle) => ElementParameters.GetParameter(FamilySymbol, RotationUKey)?.Set(angle);

        public void LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN(double angle) => ElementParameters.GetParameter(FamilySymbol, RotationVKey)?.Set(angle);

        public void JILJPNFAIEJJKGMPHPBKKHFEOBGFMOGFKOEN(double angle) => ElementParameters.GetParameter(FamilySymbol, AngleKey)?.Set(angle);

        private void Set(StringId name, string value) => FamilySymbol.LookupParameter(name.Text)?.Set(value);

        private void SetLength(StringId name, double millimetres) => FamilySymbol.LookupParameter(name.Text)?.Set(UnitConversion.ToInternalUnits(millimetres));

        /// <summary>The version (yyyymmdd) the type was made with.</summary>
        public string DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA() => ElementParameters.GetParameter(FamilySymbol, VersionKey)?.AsString();
    }
}
