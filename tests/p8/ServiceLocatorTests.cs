using System.Collections.Generic;
using GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP;
using Xunit;

namespace Tests.P8
{
    public class ServiceLocatorTests
    {
        private interface IP8Service { }

        private class P8Service : IP8Service { }

        [Fact]
        public void ResolvesByExactRegisteredType()
        {
            var service = new P8Service();
            ServiceLocator.Instance.Register(typeof(IP8Service), service);
            Assert.Same(service, ServiceLocator.Instance.Resolve<IP8Service>());
            Assert.Throws<KeyNotFoundException>(() => ServiceLocator.Instance.Resolve<P8Service>());
        }
    }
}
