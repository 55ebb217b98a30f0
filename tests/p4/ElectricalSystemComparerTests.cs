using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// Circuits are ordered by their numbers as numbers, not as text.
    /// </summary>
    public class ElectricalSystemComparerTests
    {
        [Fact]
        public void CircuitsWithoutPanelSortByCircuitNumberValue()
        {
            var circuits = new List<ElectricalSystem>
            {
                new ElectricalSystem { CircuitNumber = "10" },
                new ElectricalSystem { CircuitNumber = "2" },
                new ElectricalSystem { CircuitNumber = "1a" }
            };

            circuits.Sort(new ElectricalSystemComparer());

            Assert.Equal(new[] { "1a", "2", "10" }, circuits.Select(item => item.CircuitNumber).ToArray());
        }
    }
}
