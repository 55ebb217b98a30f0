using System;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Shared.Revit.BL.Extensions.Electrical;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// A connector's apparent load per split circuit position: read where the connector has it,
    /// null where it doesn't, and writing a missing one fails instead of passing silently.
    /// </summary>
    public class ConnectorElementExtensionTests
    {
        [Fact]
        public void ApparentLoadIsReadPerPositionAndAMissingOneCannotBeWritten()
        {
            var document = new Document();
            ConnectorElement connector;
            using (var transaction = new Transaction(document, "connector"))
            {
                transaction.Start();
                connector = document.Add(new ConnectorElement());
                connector.AddParameter(new InternalDefinition("Apparent Load 1", (BuiltInParameter)(-1140005)), StorageType.Double, 0.0);
                transaction.Commit();
            }

            connector.SetParameterApparentLoad(1, 100.0, NewTransaction.Yes);

            Assert.Equal(100.0, connector.ApparentLoad(1).Value, 6);
            Assert.Null(connector.ApparentLoad(2));
            Assert.ThrowsAny<Exception>(() => connector.SetParameterApparentLoad(2, 100.0, NewTransaction.Yes));
        }
    }
}
