using System;
using Autodesk.Revit.DB;
using DorriZo.Checker;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;
using Xunit;

namespace Tests.Circuits
{
    /// <summary>
    /// A device is single-phase when its power is written directly, three-phase when its power is
    /// the read-only sum of three phase powers; a read-only power without phase powers is refused.
    /// </summary>
    public class DevicePhasesTests
    {
        private static FamilyInstance Device(bool readOnlyPower, bool phasePowers)
        {
            var document = new Document();
            using (var transaction = new Transaction(document, "device"))
            {
                transaction.Start();
                var device = document.Add(new FamilyInstance { Symbol = new FamilySymbol { Family = new Family { Name = "Device" } } });
                device.AddParameter(new ExternalDefinition("Power", SharedParameterList.Power.Guid), StorageType.Double, 0.0).IsReadOnly = readOnlyPower;
                if (phasePowers)
                {
                    foreach (var phase in new[] { SharedParameterList.Power_L1, SharedParameterList.Power_L2, SharedParameterList.Power_L3 })
                    {
                        device.AddParameter(new ExternalDefinition(phase.ParameterID, phase.Guid), StorageType.Double, 0.0);
                    }
                }
                transaction.Commit();
                return device;
            }
        }

        [Fact]
        public void PhasesFollowFromHowThePowerIsWritten()
        {
            Assert.Equal(1, Device(false, false).GetNumberOfPhases());
            Assert.Equal(3, Device(true, true).GetNumberOfPhases());
            Assert.ThrowsAny<Exception>(() => Device(true, false).GetNumberOfPhases());
        }
    }
}
