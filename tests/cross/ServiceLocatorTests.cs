using System.Collections.Generic;
using Xunit;

namespace Tests.Cross
{
    public class ServiceLocatorTests
    {
        private interface IClock { }

        private class Clock : IClock { }

        [Fact]
        public void ResolvesByKeyAndType()
        {
            var clock = new Clock();
            ServiceLocation.ServiceLocator.Instance.Register("cross-test", typeof(IClock), clock);

            Assert.Same(clock, Melvemex.SharedUtilities.AppConfigHelper.Instance.Resolve<IClock>("cross-test"));
            Assert.Throws<KeyNotFoundException>(() => ServiceLocation.ServiceLocator.Instance.Resolve<IClock>("other-key"));
            Assert.Throws<KeyNotFoundException>(() => ServiceLocation.ServiceLocator.Instance.Resolve<Clock>("cross-test"));
        }
    }
}
