using DesignColors;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The design colour table answers a code with a name and a Revit colour, or false.
    /// </summary>
    public class DesignColorTableTests
    {
        [Fact]
        public void UnknownOrBlankCodeGivesFalseWithEmptyOutputs()
        {
            Assert.False(DesignColorTable.TryGetColor("no such code", out string name, out var color));
            Assert.Equal(string.Empty, name);
            Assert.Null(color);
            Assert.False(DesignColorTable.TryGetColor(" ", out name, out color));
        }
    }
}
