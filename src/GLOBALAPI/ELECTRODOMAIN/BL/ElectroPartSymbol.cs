using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace GLOBALAPI.ELECTRODOMAIN.BL
{
    /// <summary>
    /// The data of a part's family type in three groups: article details, geometry and version.
    /// </summary>
    public abstract class ElectroPartSymbol
    {
        protected ElectroPartSymbol(FamilySymbol familySymbol)
        {
            var symbol = new FrameFamilySymbol(familySymbol);
            Detailed = new DetailedData
            {
                Article = symbol.GetManufacturerArticleNumber(),
                ArticleType = symbol.GetArticleType(),
                Description = symbol.GetArticleDescription(),
                ETIM = symbol.GetETIM(),
                GLN = symbol.GetGLN(),
                GTIN = symbol.GetGTIN(),
                Manufacturer = symbol.GetManufacturer(),
                Series = symbol.GetSeries(),
                Type = symbol.GetManufacturerType(),
                URL = symbol.GetManufacturerURL()
            };
            Geometry = new GeometryData { Width = symbol.GetWidth(), Height = symbol.GetHeight(), Depth = symbol.GetDepth(), Orientation = symbol.GetOrientation() };
            Version = new VersionData { BaseFamilyVersion = symbol.GetBaseFamilyVersion() };
        }

        public DetailedData Detailed { get; }

        public GeometryData Geometry { get; }

        public VersionData Version { get; }

        public class DetailedData
        {
            public string Article { get; set; }
            public string ArticleType { get; set; }
            public string Description { get; set; }
            public string ETIM { get; set; }
            public string GLN { get; set; }
            public string GTIN { get; set; }
            public string Manufacturer { get; set; }
            public string Series { get; set; }
            public string Type { get; set; }
            public string URL { get; set; }
        }

        public class GeometryData
        {
            public double Width { get; set; }
            public double Height { get; set; }
            public double Depth { get; set; }
            public ElementOrientations Orientation { get; set; }
        }

        public class VersionData
        {
            public string BaseFamilyVersion { get; set; }
        }
    }

    public class FloorProbe : ElectroPartSymbol
    {
        public FloorProbe(FamilySymbol familySymbol) : base(familySymbol)
        {
        }
    }

    public class MountingPlate : ElectroPartSymbol
    {
        public MountingPlate(FamilySymbol familySymbol) : base(familySymbol)
        {
        }
    }
}
