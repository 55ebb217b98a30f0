using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Setting_DorriZo;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Xunit;

namespace Tests.Rest2
{
    /// <summary>
    /// Demand factors: a percent is stored as a constant fraction in a transaction; a load type
    /// name without an entry counts as a user defined load.
    /// </summary>
    public class DemandFactorTests
    {
        [Fact]
        public void PercentIsStoredAsConstantFraction()
        {
            var document = new Document();
            var definition = new ElectricalDemandFactorDefinition();
            definition.AddValue(new ElectricalDemandFactorValue(0, 10, 0.5));
            document.Add(definition);

            definition.SetDemandFactor(75, NewTransaction.Yes);

            Assert.Equal(0.75, definition.GetDemandFactor().Value, 6);
            Assert.Equal(75, definition.GetDemandFactorPercent().Value, 6);
        }

        [Fact]
        public void LoadTypeIsFoundByItsDemandFactorName()
        {
            var cooling = PowerTypeDemandFactor.GetDemandFactorName(EPowerType.Cooling);

            Assert.Equal(EPowerType.Cooling, PowerTypeDemandFactor.GetCSPowerType(cooling.DemandFactorName));
            Assert.Equal(EPowerType.UserDefinedEletricalLoad, PowerTypeDemandFactor.GetCSPowerType("unknown"));
            Assert.Null(PowerTypeDemandFactor.GetDemandFactorName(EPowerType.Combined));
        }
    }
}
