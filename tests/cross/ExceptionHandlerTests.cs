using System;
using Xunit;

namespace Tests.Cross
{
    public class ExceptionHandlerTests
    {
        [Fact]
        public void PolicyNamedByIdHandlesWithoutRethrowing()
        {
            ExceptionHandling.ExceptionHandler.Handle(StringTable.Get(2972), new InvalidOperationException());
        }
    }
}
