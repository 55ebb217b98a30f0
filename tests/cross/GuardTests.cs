using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.Langerr;
using Xunit;

namespace Tests.Cross
{
    public class GuardTests
    {
        [Fact]
        public void NullArgumentThrowsCommandFatal()
        {
            var exception = Assert.Throws<EStabiException>(() => Guard.NotNull(null, "document"));

            Assert.Equal((int)XSeverity.CommandFatal, exception.Severity);
        }

        [Fact]
        public void ValueOutsideRangeThrowsWithItsValues()
        {
            Guard.InRange(1, 3, 3);

            var exception = Assert.Throws<EStabiException>(() => Guard.InRange(1, 3, 4));

            Assert.Equal(4, exception.Parameter(2));
        }
    }
}
