using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.Shared.General.BusinessLayer.DictionarySystem;
using Melvemex.Shared.General.TransferLayer.DictionarySystem;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// Electrical equipment gets a power system only when its class is a field distribution board,
    /// which always counts as three poles.
    /// </summary>
    public class ElectricalSystemTypeResolverTests
    {
        [Fact]
        public void AFieldDistributorGetsAnUnbalancedPowerSystemOtherEquipmentNone()
        {
            Tests.Biz.DictionaryServiceTests.EnsureElectricalDictionary();

            Assert.Equal(ElectricalSystemType.PowerUnBalanced, Assert.Single(new ElectricalSystemTypeResolver("184456", BuiltInCategory.OST_ElectricalEquipment, EPowerType.SinglePhase).GetElectricalSystemTypes()));
            Assert.Empty(new ElectricalSystemTypeResolver("Cabinet", BuiltInCategory.OST_ElectricalEquipment, EPowerType.SinglePhase).GetElectricalSystemTypes());
        }
    }
}
