using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DorriZo.Checker;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using ScElModel;
using Xunit;

namespace Tests.Fppalm2
{
    /// <summary>
    /// The ScEl model over circuits: a circuit's own devices carry its name, a device left on no
    /// circuit loses the name, and a three-phase device's power is spread over its phases.
    /// </summary>
    public class ScElCircuitTests
    {
        private static FamilyInstance Device(Document document, string electricalSystemName)
        {
            var symbol = document.Add(new FamilySymbol { Name = "Socket", Family = new Family { Name = "Socket" } });
            symbol.AddParameter(new ExternalDefinition("SYMBOLID", SharedParameterList.SYMBOLID.Guid), StorageType.String, "S-Socket");
            var device = document.Add(new FamilyInstance { Symbol = symbol });
            device.AddParameter(new ExternalDefinition("Electrical_System_Name", SharedParameterList.Electrical_System_Name.Guid), StorageType.String, electricalSystemName);
            device.AddParameter(new ExternalDefinition("CIRCUIT", SharedParameterList.CIRCUIT.Guid), StorageType.String, "");
            return device;
        }

        [Fact]
        public void SynchronizingWritesTheCircuitNameOnItsDevicesAndClearsStrayOnes()
        {
            var document = new Document();
            FamilyInstance connected, stray;
            using (var transaction = new Transaction(document, "circuit"))
            {
                transaction.Start();
                connected = Device(document, "");
                stray = Device(document, "Old");
                var circuit = ElectricalSystem.Create(document, new[] { connected.Id }.ToList(), ElectricalSystemType.PowerCircuit);
                circuit.AddParameter(new InternalDefinition("Circuit Name", BuiltInParameter.RBS_ELEC_CIRCUIT_NAME), StorageType.String, "Kitchen");
                transaction.Commit();
            }

            int changed = new CircuitParameterSynchronizer(document).Synchronize();

            Assert.Equal(1, changed);
            Assert.Equal("Kitchen", connected.GetElectricalSystemName());
            Assert.Equal(string.Empty, stray.GetElectricalSystemName());
        }

        [Fact]
        public void AThreePhaseDevicesLoadIsSplitEvenlyOverItsPhases()
        {
            var document = new Document();
            FamilyInstance device;
            using (var transaction = new Transaction(document, "device"))
            {
                transaction.Start();
                device = Device(document, "");
                device.AddParameter(new ExternalDefinition("Power", SharedParameterList.Power.Guid), StorageType.Double, 0.0).IsReadOnly = true;
                foreach (var phase in new[] { SharedParameterList.Power_L1, SharedParameterList.Power_L2, SharedParameterList.Power_L3 })
                {
                    device.AddParameter(new ExternalDefinition(phase.ParameterID, phase.Guid), StorageType.Double, 0.0);
                }
                transaction.Commit();
            }

            new ScElFamilyInstance(device).SetApparentLoad(900.0, NewTransaction.Yes);

            Assert.Equal(300.0, device.GetPower(SharedParameterList.Power_L1).Value, 6);
            Assert.Equal(300.0, device.GetPower(SharedParameterList.Power_L3).Value, 6);
        }
    }
}
