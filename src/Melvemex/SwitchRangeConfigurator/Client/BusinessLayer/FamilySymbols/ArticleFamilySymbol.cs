using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Revit.Units;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols
{
    /// <summary>
    /// Reads the article data of a switch range part from its family type's parameters, named by
    /// <see cref="ApplicationParametersNames"/>. A missing parameter reads as null or 0.
    /// </summary>
    public class ArticleFamilySymbol
    {
        public ArticleFamilySymbol(FamilySymbol familySymbol)
        {
            FamilySymbol = familySymbol ?? throw new ArgumentNullException(nameof(familySymbol));
        }

        public FamilySymbol FamilySymbol { get; }

        public string GetManufacturer() => Text(ApplicationParametersNames.Manufacturer);
        public string GetSeries() => Text(ApplicationParametersNames.Series);
        public string GetArticleType() => Text(ApplicationParametersNames.ArticleType);
        public string GetArticleDescription() => Text(ApplicationParametersNames.ArticleDescription);
        public string GetGTIN() => Text(ApplicationParametersNames.GTIN);
        public string GetETIM() => Text(ApplicationParametersNames.ETIM);
        public string GetGLN() => Text(ApplicationParametersNames.GLN);
        public string GetManufacturerArticleNumber() => Text(ApplicationParametersNames.ManufacturerArticleNo);
        public string GetManufacturerURL() => Text(ApplicationParametersNames.ManufacturerURL);
        public string GetManufacturerType() => Text(ApplicationParametersNames.ManufacturerType);
        public string GetBaseFamilyVersion() => Text(ApplicationParametersNames.BaseFamilyVersion);
        public ElementOrientations GetOrientation() => (ElementOrientations)Integer(ApplicationParametersNames.Orientation);

        protected string Text(StringId name) => FamilySymbol.LookupParameter(name.Text)?.AsString();

        protected double Number(StringId name) => FamilySymbol.LookupParameter(name.Text)?.AsDouble() ?? 0;

        /// <summary>
        /// A length, from Revit's internal unit into millimetres.
        /// </summary>
        protected double Length(StringId name) => UnitConversion.FromInternalUnits(Number(name));

        protected int Integer(StringId name) => FamilySymbol.LookupParameter(name.Text)?.AsInteger() ?? 0;
    }

    public class FrameFamilySymbol : ArticleFamilySymbol
    {
        public FrameFamilySymbol(FamilySymbol familySymbol) : base(familySymbol)
        {
        }

        public string GetFrameType() => Text(ApplicationParametersNames.FrameType);
        public Material GetMaterial() => FamilySymbol.Document?.GetElement(FamilySymbol.LookupParameter(ApplicationParametersNames.Material.Text)?.AsElementId() ?? ElementId.InvalidElementId) as Material;
        public int GetNumberOfGangs() => Integer(ApplicationParametersNames.NumberOfGangs);
        public double GetWidth() => Length(ApplicationParametersNames.Width);
        public double GetHeight() => Length(ApplicationParametersNames.Height);
        public double GetDepth() => Length(ApplicationParametersNames.Depth);
        public double GetThickness() => Length(ApplicationParametersNames.Thickness);
        public double GetRoundingRadius() => Length(ApplicationParametersNames.RoundingRadius);
        public double GetGangWidth() => Length(ApplicationParametersNames.GangWidth);
        public double GetGangHeight() => Length(ApplicationParametersNames.GangHeight);
        public double GetRoundingGang() => Length(ApplicationParametersNames.RoundingGang);
    }

    public class JunctionBoxFamilySymbol : ArticleFamilySymbol
    {
        public JunctionBoxFamilySymbol(FamilySymbol familySymbol) : base(familySymbol)
        {
        }
    }

    public class SpoutFamilySymbol : ArticleFamilySymbol
    {
        public SpoutFamilySymbol(FamilySymbol familySymbol) : base(familySymbol)
        {
        }
    }
}
