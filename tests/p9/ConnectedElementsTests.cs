using System.Linq;
using Autodesk.Revit.DB;
using ModelConnections;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// Connected elements: a breadth-first walk over connections; a rejected element stops the
    /// walk there.
    /// </summary>
    public class ConnectedElementsTests
    {
        private static MEPCurve Add(Document document) => document.Add(new MEPCurve());

        private static void Connect(MEPCurve a, MEPCurve b)
        {
            var ca = new Connector(a, a.ConnectorManager.Connectors.Size, Domain.DomainElectrical);
            var cb = new Connector(b, b.ConnectorManager.Connectors.Size, Domain.DomainElectrical);
            a.ConnectorManager.Connectors.Insert(ca);
            b.ConnectorManager.Connectors.Insert(cb);
            ca.ConnectTo(cb);
        }

        [Fact]
        public void WalkReachesTheChainAndStopsAtRejectedElements()
        {
            var document = new Document();
            MEPCurve a = Add(document), b = Add(document), c = Add(document), loose = Add(document);
            Connect(a, b);
            Connect(b, c);
            var service = new ConnectedElementsService();

            Assert.Equal(new[] { a.Id, b.Id, c.Id }.OrderBy(i => i.IntegerValue), service.GetConnectedElements(a).OrderBy(i => i.IntegerValue));
            Assert.Equal(new[] { a.Id }, service.GetConnectedElements(a, e => e.Id != b.Id));
            Assert.DoesNotContain(loose.Id, service.GetConnectedElements(c));
        }
    }
}
