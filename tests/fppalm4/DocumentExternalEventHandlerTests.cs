using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using DorriZo.Checker;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Xunit;

namespace Tests.Fppalm4
{
    /// <summary>
    /// The external event handler synchronizes the circuit names of the document that is active
    /// when Revit runs it.
    /// </summary>
    public class DocumentExternalEventHandlerTests
    {
        [Fact]
        public void ExecuteWritesTheCircuitNamesOfTheActiveDocument()
        {
            var document = new Document();
            FamilyInstance device;
            using (var transaction = new Transaction(document, "circuit"))
            {
                transaction.Start();
                var symbol = document.Add(new FamilySymbol { Name = "Socket", Family = new Family { Name = "Socket" } });
                symbol.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, "S-Socket");
                device = document.Add(new FamilyInstance { Symbol = symbol });
                device.AddParameter(new ExternalDefinition("Electrical_System_Name", SharedParameterList.Electrical_System_Name.Guid), StorageType.String, "");
                device.AddParameter(new ExternalDefinition("CIRCUIT", SharedParameterList.CIRCUIT.Guid), StorageType.String, "");
                var circuit = ElectricalSystem.Create(document, new[] { device.Id }.ToList(), ElectricalSystemType.PowerCircuit);
                circuit.AddParameter(new InternalDefinition("Circuit Name", BuiltInParameter.RBS_ELEC_CIRCUIT_NAME), StorageType.String, "Kitchen");
                transaction.Commit();
            }
            var uiDocument = new UIDocument(document);
            DocumentExternalEventHandler.Initialize(new UIControlledApplication(uiDocument.Application));

            DocumentExternalEventHandler.Instance.Execute(uiDocument.Application);

            Assert.Equal("Kitchen", device.GetElectricalSystemName());
            DocumentExternalEventHandler.Terminate();
        }
    }
}
