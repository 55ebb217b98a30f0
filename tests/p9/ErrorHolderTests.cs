using JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// The process-wide error holder: a stored error is thrown once, wrapped, on a non-zero code.
    /// </summary>
    public class ErrorHolderTests
    {
        [Fact]
        public void StoredErrorIsThrownOnceThenAGenericOne()
        {
            var holder = ErrorContainer.Instance();
            ErrorContainer.ThrowIfErrorCode(0);
            holder.SetErrorInfo(new EStabiException(4711, "a"));
            var first = Assert.Throws<EStabiException>(() => ErrorContainer.ThrowIfErrorCode(1));
            Assert.Equal(4711, first.ErrorCode);
            Assert.Equal("a", first.Parameter(0));
            var second = Assert.Throws<EStabiException>(() => ErrorContainer.ThrowIfErrorCode(1));
            Assert.Equal(1095500354, second.ErrorCode);
        }

        [Fact]
        public void SettingNullClearsTheStoredError()
        {
            var holder = ErrorContainer.Instance();
            holder.SetErrorInfo(new EStabiException(4712));
            holder.SetErrorInfo(null);
            Assert.Null(holder.GetErrorInfo());
        }
    }
}
