using Autodesk.Revit.DB;
using Melvemex.Revit.Utils;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P2
{
    public class ConnectorFilterTests
    {
        [Fact]
        public void EndConnectionsCountOnlyBetweenDifferentElements()
        {
            var doc = new Document();
            Element pipe, fitting;
            using (var t = new Transaction(doc, "setup"))
            {
                t.Start();
                pipe = doc.Add(new Element());
                fitting = doc.Add(new Element());
                t.Commit();
            }
            var a = new Connector(pipe, 0, Domain.DomainElectrical);
            var b = new Connector(fitting, 0, Domain.DomainElectrical);
            var c = new Connector(pipe, 1, Domain.DomainElectrical) { ConnectorType = ConnectorType.Curve };
            IConnectionFilter end = new EndConnectionFilter();
            Assert.False(end.IsMatch(a, b));
            a.ConnectTo(b);
            a.ConnectTo(c);
            Assert.True(end.IsMatch(a, b));
            Assert.False(end.IsMatch(a, c));
            Assert.False(new EndOrCurveConnectionFilter().IsMatch(c, a));
            Assert.False(((IConnectorFilter)new PipingSystemConnectorFilter()).IsMatch(a));
            Assert.Throws<EStabiException>(() => new DelegateConnectorFilter(null));
        }
    }
}
