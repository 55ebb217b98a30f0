using System;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using DRAVEVIO.BF.Revit.SearchandReplaceSymbology.Settings;
using DRAVEVIO.SrcDotNet.CAD;
using SwiRaC;
using Xunit;

namespace Tests.P6
{
    public class P6WidgetTests
    {
        [Fact]
        public void LabeledNumberBoxHoldsItsNumber()
        {
            using (var box = new LabeledNumberBox { Label = "Height", MinimumValue = 0, MaximumValue = 10 })
            {
                box.DoubleValue = 2.5;

                Assert.Equal(2.5, box.DoubleValue);
                Assert.Equal("Height", box.Label);
            }
        }

        [Fact]
        public void AcadPaletteMapsSpecialAndListedNumbers()
        {
            var colors = SAcadColors.Instance;

            Assert.Same(colors.ByBlock, colors.GetDirectAcadColor(0));
            Assert.Same(colors.ByLayer, colors.GetDirectAcadColor(256));
            Assert.Equal(255, colors.GetDirectAcadColor(255).WinFormsColor.R);
            Assert.Null(colors.GetDirectAcadColor(-1));
        }

        [Fact]
        public void SymbolDefaultsStorePlacementInXml()
        {
            var root = new XElement("symbol");
            var settings = new SymbolDefaultsSettings(root);
            var placement = Transform.CreateRotation(XYZ.BasisZ, Math.PI / 2);
            placement.Origin = new XYZ(2, 3, 5);

            settings.GeMatrixT3d = RvtCSBasic.General.TransformExtensions.ToGeMatrixT3d(placement);

            var restored = new SymbolDefaultsSettings(root).GeMatrixT3d;
            Assert.Equal(new[] { 2d, 3d, 0d }, new[] { restored.Origin.X, restored.Origin.Y, restored.Origin.Z });
            Assert.Equal(1, restored.Xaxis.Y, 9);
        }

        [Fact]
        public void SymbolDefaultsResetUnreadableValues()
        {
            var root = XElement.Parse("<symbol><rotation>x</rotation></symbol>");

            Assert.Equal(0, new SymbolDefaultsSettings(root).EsdRotation.Value);
            Assert.Equal("0", root.Element("rotation").Value);
        }

        [Fact]
        public void InfrastructureProviderFollowsTheLocalization()
        {
            var versions = Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.Instance;
            try
            {
                versions.Localization = Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.hu;
                Assert.IsType<SwiRaC.Infrastructure.HungarianInfrastructureProvider>(SwiRaC.Infrastructure.InfrastructureProviderFactory.CreateInstance());
                versions.Localization = Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.UK;
                Assert.IsType<SwiRaC.Infrastructure.GermanInfrastructureProvider>(SwiRaC.Infrastructure.InfrastructureProviderFactory.CreateInstance());
            }
            finally
            {
                versions.Localization = Melvemex.MiriNor.EL.BL.SymbolUtilities.ULVersionManager.ELocalization.de;
            }
        }
    }
}
