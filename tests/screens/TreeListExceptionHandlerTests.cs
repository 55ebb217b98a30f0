using System;
using System.Linq;
using DorriZo_Interface.UiUtility;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;

namespace Tests.Screens
{
    public class TreeListExceptionHandlerTests
    {
        [Fact]
        public void ForeignExceptionIsReportedUnderTheWrappingCodeEvenWhenTheContextDumpFails()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            var memory = new MemoryAppender();
            hierarchy.Root.AddAppender(memory);
            hierarchy.Configured = true;
            try
            {
                new TreeListExceptionHandler().HandleException<object>(new InvalidOperationException("boom"), () => throw new Exception());
            }
            finally
            {
                hierarchy.Root.RemoveAppender(memory);
            }
            Assert.Contains(memory.GetEvents(), e => e.RenderedMessage.StartsWith("1095499792") && e.RenderedMessage.Contains("boom"));
        }
    }
}
