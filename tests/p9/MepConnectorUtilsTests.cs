using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;
using MHKCGKLJPMPMFEGLJOGAJIJIDGDFMNBOCKHB;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// Connected connectors of an MEP element: its own connectors pass the filter, the ones they
    /// reference pass the match.
    /// </summary>
    public class MepConnectorUtilsTests
    {
        [Fact]
        public void ConnectedConnectorsFollowFilterAndMatch()
        {
            var document = new Document();
            var pipe = document.Add(new MEPCurve());
            var other = document.Add(new MEPCurve());
            var own0 = new Connector(pipe, 0, Domain.DomainElectrical);
            var own1 = new Connector(pipe, 1, Domain.DomainElectrical) { ConnectorType = ConnectorType.Curve };
            var far = new Connector(other, 0, Domain.DomainElectrical);
            pipe.ConnectorManager.Connectors.Insert(own0);
            pipe.ConnectorManager.Connectors.Insert(own1);
            other.ConnectorManager.Connectors.Insert(far);
            own0.ConnectTo(far);
            own1.ConnectTo(far);

            Assert.Equal(new[] { far, far }, MepConnectorUtils.GetConnectedConnectors(pipe, null, null));
            Assert.Equal(new[] { far }, MepConnectorUtils.GetConnectedConnectors(pipe, new EndConnectorFilter(), null));
            var pairs = MepConnectorUtils.GetConnectionPairs(pipe, new DelegateConnectorFilter(c => c.Id == 1), null);
            Assert.Equal(own1, pairs.Single().Item1);
            Assert.Same(own1, MepConnectorUtils.GetConnectorById(pipe, 1));
            Assert.False(MepConnectorUtils.HaveSameOwner(own0, far));
        }
    }
}
