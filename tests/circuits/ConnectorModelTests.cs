using System.Linq;
using Autodesk.Revit.DB;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// A connector is known by its owner and its id: two wrappers of one connector are one, and the
    /// owner is found again in the document.
    /// </summary>
    public class ConnectorModelTests
    {
        [Fact]
        public void WrappersOfOneConnectorAreOneAndFindTheirOwner()
        {
            var document = new Document();
            var device = document.Add(new FamilyInstance());
            var first = new Connector(device, 1, Domain.DomainElectrical);
            var second = new Connector(device, 2, Domain.DomainElectrical);
            device.MEPModel.ConnectorManager.Connectors.Insert(first);
            device.MEPModel.ConnectorManager.Connectors.Insert(second);

            var models = new[] { new ConnectorModel(first), new ConnectorModel(first), new ConnectorModel(second) };

            Assert.Equal(2, models.Distinct().Count());
            Assert.NotEqual(models[0], models[2]);
            Assert.Same(device, models[0].Owner);
            Assert.Same(second, models[2].Connector);
        }
    }
}
